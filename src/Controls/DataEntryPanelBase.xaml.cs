/*
 * Highlights a row of a grid while the mouse is over any element whose enter and leave events are
 * wired to these handlers, and shows a hand cursor in the meantime. A single translucent rectangle
 * is created on first use and then moved from row to row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;

namespace CustomMenu.Controls
{
    /// <summary>
    /// Interaction logic for DataEntryPanelBase.xaml
    /// </summary>
    public partial class DataEntryPanelBase : DockPanel
    {
        private System.Windows.Shapes.Rectangle highlightRectangle;

        public DataEntryPanelBase()
        {
            InitializeComponent();
        }

        private void DockPanel_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Removing the rectangle here matters: a WPF element can have only one parent, so the next
        /// enter could not add it again while it is still a child.
        /// </summary>
        private void rowDef_MouseLeave(object sender, MouseEventArgs e)
        {
            if (highlightRectangle != null && ((Grid)((FrameworkElement)sender).Parent) != null)
                ((Panel)((FrameworkElement)sender).Parent).Children.Remove(highlightRectangle);
            this.Cursor = Cursors.Arrow;
        }

        private void rowDef_MouseEnter(object sender, MouseEventArgs e)
        {
            int row = Grid.GetRow((UIElement)sender);
            if (highlightRectangle == null)
            {
                highlightRectangle = new System.Windows.Shapes.Rectangle();
                highlightRectangle.Stroke = SystemColors.MenuHighlightBrush;
                highlightRectangle.Fill = SystemColors.MenuHighlightBrush;
                highlightRectangle.Margin = new Thickness(3);
                highlightRectangle.StrokeThickness = 3;
                // Hit testing is off so the rectangle, which lies above the sender, does not take
                // the mouse and set off a leave followed by an enter.
                highlightRectangle.IsHitTestVisible = false;
                highlightRectangle.Opacity = .2;
                Panel.SetZIndex(highlightRectangle, 2000);
            }
            Grid.SetRow(highlightRectangle, row);
            Grid.SetColumn(highlightRectangle, 0);
            Grid.SetColumnSpan(highlightRectangle, ((Grid)((FrameworkElement)sender).Parent).ColumnDefinitions.Count);

            ((Panel)((FrameworkElement)sender).Parent).Children.Add(highlightRectangle);
            this.Cursor = Cursors.Hand;
        }
    }
}
