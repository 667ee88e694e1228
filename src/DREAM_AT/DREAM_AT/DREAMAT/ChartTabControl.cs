/*
 * Tab strip that shows one tab per chart, each with a close mark drawn at its right end. OpenTab
 * adds a ChartTabPage for a chart that has no tab yet, comparing charts with Equals, or selects
 * the existing tab, and GetSelectedChart reads the chart back from the selected page's
 * ChartViewControl. Tabs are owner-drawn: the close image is highlighted for the tab index held in
 * CurrentHoverTabPage, which OnMouseMove keeps in step with the pointer and OnMouseLeave clears. A
 * left click inside a close mark removes that tab and raises Selected for whichever tab is
 * selected afterwards.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DREAMATLib.ChartData;
using DREAMATLib.Interfaces;

namespace DREAMAT {
    public class ChartTabControl : TabControl {
        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                // With the composited style, Windows paints all child windows bottom to top with
                // double buffering, which reduces flicker from the chart views.
                cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        public IRepresentationChart GetSelectedChart() {
            if(TabPages.Count > 0) {
                // Returns the chart of the first ChartViewControl on the selected page, or null
                // when the page has none.
                foreach(Control c in SelectedTab.Controls) {
                    if(c is ChartViewControl chartViewControl) {
                        return chartViewControl.DreamChartRepresentationChart;
                    }
                }
            }
            return null;
        }
        public void OpenTab(IRepresentationChart chart) {
            // The count check short-circuits, so ContainsChart runs only when tabs exist; Equals
            // decides whether the chart already has a tab.
            if(TabPages.Count <= 0 || !ContainsChart(chart)) {
                ChartTabPage chartTabPage = new ChartTabPage(chart.ToString(), chart);
                TabPages.Add(chartTabPage);
                SelectedTab = chartTabPage;
                OnSelected(new TabControlEventArgs(SelectedTab, SelectedIndex, TabControlAction.Selected));
            } else {
                // ContainsChart has just returned true, so this lookup finds a page.
                SelectedTab = GetChartTabPageContainingChart(chart);
            }
        }
        private ChartTabPage GetChartTabPageContainingChart(IRepresentationChart chart) {
            // Each tab is cast to ChartTabPage, and the first page whose Chart equals the argument
            // is returned.
            foreach(ChartTabPage c in TabPages) {
                if(c.Chart.Equals(chart)) {
                    return c;
                }
            }
            throw new Exception("Could not find a ChartTabPage containing the specific IRepresentationChart.");
        }

        private bool ContainsChart(IRepresentationChart chart) {
            foreach(ChartTabPage c in TabPages) {
                if(c.Chart.Equals(chart)) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Index of the tab whose close mark is under the pointer, or null when there is none;
        /// DrawItem highlights the close image for this tab.
        /// </summary>
        private int? CurrentHoverTabPage = null;
        public ChartTabControl() {
            // Owner drawing means DrawItem paints every tab's title and close image.
            DrawMode = TabDrawMode.OwnerDrawFixed;
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.Selectable, true);
            TabStop = false;
            ImageList = new ImageList();
            DrawItem += ChartTabControl_DrawItem;
            // ChartTabPage sets ImageIndex 0, so each tab is sized with room for an image of this
            // 15x8 size.
            ImageList.ImageSize = new Size(15, 8);
            ImageList.Images.Add(Properties.Resources.close_highlight);
            Padding = new Point(0, 0);
        }

        private void  ChartTabControl_DrawItem(object sender, DrawItemEventArgs e) {
            Image closeImage;
            if(null != CurrentHoverTabPage)
            {
                if (e.Index == CurrentHoverTabPage)
                {
                    closeImage = Properties.Resources.close_highlight;
                }
                else
                {
                    closeImage = Properties.Resources.close;
                }
            } 
            else
            {
                closeImage = Properties.Resources.close;
            }
            // Titles are drawn 3 pixels below the tab bounds, and the selected tab also gets a
            // white background and a 4-pixel indent.
            Rectangle r = e.Bounds;
            r.Offset(0, 3);
            using (Brush textBrush = new SolidBrush(Color.Black)) {
                string tabTitle = TabPages[e.Index].Text;
                if (SelectedIndex == e.Index) {
                    using (Brush bgBrush = new SolidBrush(Color.White)) {
                        e.Graphics.FillRectangle(bgBrush, GetTabRect(e.Index));
                    }
                    e.Graphics.DrawString(tabTitle, e.Font, textBrush, new PointF(r.X + 4, r.Y));
                    // The close image is placed 12 pixels from the right edge on the selected tab
                    // and 16 pixels on the others, e.g. a tab at x 100 with width 80 puts it at x
                    // 168; its y is fixed at 6 or 7 and does not depend on the tab.
                    e.Graphics.DrawImage(closeImage, new Point(r.X + (GetTabRect(e.Index).Width - 12), 6));
                } else {
                    e.Graphics.DrawString(tabTitle, e.Font, textBrush, new PointF(r.X, r.Y - 1));
                    e.Graphics.DrawImage(closeImage, new Point(r.X + (GetTabRect(e.Index).Width - 16), 7));
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            if(e.Button == MouseButtons.Left) {
                for(int i = 0; i < TabPages.Count; i++) {
                    Rectangle r = GetTabRect(i);
                    // Getting the position of the "x" mark.
                    if(i == SelectedIndex) {   // For selected page tab   
                        // Close-mark hit box is 10 pixels wide, starting 16 pixels before the
                        // tab's right edge and covering the full tab height; a tab at x 100 with
                        // width 80 gives x 164 to 173. Both branches compute the same box.
                        r.X = r.X + r.Width - 16;
                        r.Width = 10;
                    } else {    // For unselected page tab.
                        r.X = r.X + r.Width - 16;
                        r.Width = 10;
                    }
                    if(r.Contains(e.Location)) {
                        // The method returns right after the removal, so the loop never indexes
                        // into the changed collection, and base.OnMouseDown is skipped for this
                        // click.
                        TabPages.RemoveAt(i);
                        // Reset because the stored index may now refer to a different tab or to
                        // none.
                        CurrentHoverTabPage = null;
                        // Show the tab that is selected now and tell it, as OpenTab does.
                        if(SelectedTab != null)
                            SelectedTab.Show();
                        OnSelected(new TabControlEventArgs(SelectedTab, SelectedIndex, TabControlAction.Selected));
                        return;
                    }
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            // Any exception raised while tracking the hover is swallowed, and the hover state
            // stays as it was.
            try {
                if(CurrentHoverTabPage == null) {
                    for(int i = 0; i < TabPages.Count; i++) {
                        Rectangle r = GetTabRect(i);
                        if(i == SelectedIndex) {   //for selected page tab   
                            r.X = r.X + r.Width - 16;
                            r.Width = 10;
                        } else {    //for unselected page tab.
                            r.X = r.X + r.Width - 16;
                            r.Width = 10;
                        }
                        if(r.Contains(e.Location)) {
                            CurrentHoverTabPage = i;
                            this.Refresh();
                            break;
                        }
                        if(CurrentHoverTabPage != null) {
                            CurrentHoverTabPage = null;
                            this.Refresh();
                        }
                    }
                } else {
                    // Once a tab is hovered, only its close box is tested; when the pointer leaves
                    // that box the hover is cleared and the strip repaints, so the next move scans
                    // all tabs again.
                    Rectangle r = GetTabRect(CurrentHoverTabPage.Value);
                    if(CurrentHoverTabPage == SelectedIndex) {  // Selected tab page.    
                        r.X = r.X + r.Width - 16;
                        r.Width = 10;
                    } else {    // Unselected tab page.
                        r.X = r.X + r.Width - 16;
                        r.Width = 10;
                    }
                    if(!r.Contains(e.Location)) {
                        if(CurrentHoverTabPage != null) {
                            CurrentHoverTabPage = null;
                            this.Refresh();
                        }
                    }
                }

                base.OnMouseMove(e);
            } catch(Exception) {
                // ignored
            }
        }

        protected override void OnMouseLeave(EventArgs e) {
            // Clears the highlight when the pointer leaves the strip, since OnMouseMove does not
            // run once the pointer is outside.
            CurrentHoverTabPage = null;
            this.Refresh();
            base.OnMouseLeave(e);
        }
    }
}
