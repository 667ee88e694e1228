using System;

namespace DREAMATLib
{
    /// <summary>
    /// Thrown when a file can't be used, such as a filter file that holds no row.
    /// </summary>
    public class InvalidFileException : Exception
    {
        /// <summary>
        /// Constructor for the InvalidFileException.
        /// </summary>
        /// <param name="message">Says what is wrong with which file.</param>
        public InvalidFileException(string message) : base(message)
        {
        }
    }
}
