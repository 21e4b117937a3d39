/*
 * Stand-in for a DockPanelSuite theme package (the VS2005/VS2015 theme packages are not served here).
 * DockPanelSuite 3.x needs DockPanel.Theme set before any content is shown. This is the smallest theme
 * that docks contents: each pane gets a plain caption with its title and a close mark, no tab strip
 * and no auto-hide strip; drag docking gets bare indicators that dock where the pointer is.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class PlainTheme : ThemeBase
    {
        public PlainTheme()
        {
            Extender.DockPaneCaptionFactory = new Factory();
            Extender.DockPaneStripFactory = new Factory();
            Extender.AutoHideStripFactory = new Factory();
            Extender.AutoHideWindowFactory = new Factory();
            Extender.DockPaneSplitterControlFactory = new Factory();
            Extender.WindowSplitterControlFactory = new Factory();
            Extender.DockWindowFactory = new Factory();
            Extender.DockIndicatorFactory = new Factory();
            Extender.DockOutlineFactory = new Factory();
            Extender.PaneIndicatorFactory = new Factory();
            Extender.PanelIndicatorFactory = new Factory();
        }

        class Factory : DockPanelExtender.IDockPaneCaptionFactory, DockPanelExtender.IDockPaneStripFactory,
            DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory,
            DockPanelExtender.IDockPaneSplitterControlFactory, DockPanelExtender.IWindowSplitterControlFactory,
            DockPanelExtender.IDockWindowFactory, DockPanelExtender.IDockIndicatorFactory,
            DockPanelExtender.IDockOutlineFactory, DockPanelExtender.IPaneIndicatorFactory,
            DockPanelExtender.IPanelIndicatorFactory
        {
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new Caption(pane); }
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new Strip(pane); }
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new AutoHideStrip(panel); }
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new AutoHideWindow(panel); }
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) { return new DockPane.SplitterControlBase(pane); }
            public SplitterBase CreateSplitterControl(ISplitterHost host) { return new SplitterBase(); }
            public DockWindow CreateDockWindow(DockPanel panel, DockState state) { return new Window(panel, state); }
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler handler) { return new DockPanel.DockDragHandler.DockIndicator(handler); }
            public DockOutlineBase CreateDockOutline() { return new Outline(); }
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) { return new Indicator(DockStyle.Fill); }
            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) { return new Indicator(style); }
        }

        class Caption : DockPaneCaptionBase
        {
            public Caption(DockPane pane) : base(pane) { }
            protected override int MeasureHeight() { return Font.Height + 6; }
            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, ClientRectangle);
                TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, new Point(4, 3), SystemColors.ActiveCaptionText);
                if (DockPane.ActiveContent != null && DockPane.ActiveContent.DockHandler.CloseButtonVisible)
                    TextRenderer.DrawText(e.Graphics, "×", Font, new Point(Width - Height, 3), SystemColors.ActiveCaptionText);
            }

            /// <summary>A click on the × at the right end closes the pane's content.</summary>
            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                if (e.Button == MouseButtons.Left && e.X > Width - Height && DockPane.ActiveContent != null && DockPane.ActiveContent.DockHandler.CloseButtonVisible)
                    DockPane.CloseActiveContent();
            }
        }

        class Strip : DockPaneStripBase
        {
            public Strip(DockPane pane) : base(pane) { }
            protected override int MeasureHeight() { return 0; }
            protected override void EnsureTabVisible(IDockContent content) { }
            protected override int HitTest(Point point) { return -1; }
            public override GraphicsPath GetOutline(int index) { return new GraphicsPath(); }
            protected override Rectangle GetTabBounds(Tab tab) { return Rectangle.Empty; }
        }

        class AutoHideStrip : AutoHideStripBase
        {
            public AutoHideStrip(DockPanel panel) : base(panel) { Visible = false; }
            protected override int MeasureHeight() { return 0; }
            protected override IDockContent HitTest(Point point) { return null; }
            protected override Rectangle GetTabBounds(Tab tab) { return Rectangle.Empty; }
        }

        class AutoHideWindow : DockPanel.AutoHideWindowControl
        {
            public AutoHideWindow(DockPanel panel) : base(panel) { }
        }

        class Window : DockWindow
        {
            public Window(DockPanel panel, DockState state) : base(panel, state) { }
        }

        class Outline : DockOutlineBase
        {
            /// <summary>
            /// OnShow and OnClose do nothing here, so no outline of the drop area appears while a
            /// content is dragged, unlike the library's outline, which shows a translucent shape
            /// over the area where the content would dock.
            /// </summary>
            protected override void OnShow() { }
            protected override void OnClose() { }
        }

        /// <summary>A bare drop target: the whole square docks to its own side (Fill over a pane).</summary>
        class Indicator : Panel, DockPanel.IPaneIndicator, DockPanel.IPanelIndicator
        {
            readonly DockStyle side;
            public Indicator(DockStyle side) { this.side = side; Size = new Size(24, 24); BackColor = SystemColors.Highlight; }
            public DockStyle Status { get; set; }
            /// <summary>
            /// One indicator gives one side for any point inside its 24x24 square, and Fill for a
            /// pane. The library's pane indicator is a cross whose four arms and centre each give a
            /// different side.
            /// </summary>
            public DockStyle HitTest(Point pt) { return Visible && ClientRectangle.Contains(PointToClient(pt)) ? side : DockStyle.None; }
            public GraphicsPath DisplayingGraphicsPath { get { var p = new GraphicsPath(); p.AddRectangle(ClientRectangle); return p; } }
        }
    }
}
