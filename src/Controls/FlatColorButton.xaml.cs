/*
 * A flat, clickable panel that shows text. The Text, Foreground, FontSize and FontFamily
 * properties read and write the inner buttonText element. Hovering dims the background and shows a
 * hand cursor, and a mouse press raises ButtonClicked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace CustomMenu.Controls
{
    /// <summary>
    /// Interaction logic for FlatColorButton.xaml
    /// </summary>
    public partial class FlatColorButton : DockPanel
    {
        /// <summary>
        /// Holds any object a caller wants to associate with the button.
        /// </summary>
        object relatedObject;
        public object RelatedObject
        {
            get
            {
                return relatedObject;
            }
            set
            {
                relatedObject = value;
            }
        }

        public string Text
        {
            get
            {
                return buttonText.Text;
            }
            set
            {
                buttonText.Text = value;
            }
        }

        public Brush Foreground
        {
            get
            {
                return buttonText.Foreground;
            }
            set
            {
                buttonText.Foreground = value;
            }
        }

        public double FontSize
        {
            get
            {
                return buttonText.FontSize;
            }
            set
            {
                buttonText.FontSize = value;
            }
        }

        public FontFamily FontFamily
        {
            get
            {
                return buttonText.FontFamily;
            }
            set
            {
                buttonText.FontFamily = value;
            }
        }

        public event EventHandler ButtonClicked;

        public FlatColorButton()
        {
            InitializeComponent();
        }
        #region Event Handlers
        private void DockPanel_MouseEnter(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Hand;
            // Opacity is changed on the Background brush itself, so the panel's children stay at
            // full opacity; leaving sets it back to 1.
            this.Background.Opacity = .7;
        }
        private void DockPanel_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            this.Background.Opacity = 1;
        }
        /// <summary>
        /// Any mouse button pressed on the panel raises ButtonClicked, passing this panel as sender
        /// along with the mouse event arguments; with no subscribers nothing happens.
        /// </summary>
        private void DockPanel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (ButtonClicked == null)
                return;
            ButtonClicked(this, e);
        }
        #endregion
    }
}
