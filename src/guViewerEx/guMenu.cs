/*
 * A one-row toolbar control for an image viewer: it draws a skinned background, lays out its
 * buttons and combo boxes by width, and passes button presses, combo selections and pointer
 * enter/leave on to subscribers through its public events. The handlers raise the private backing
 * events with BeginInvoke, so subscribers run after the current UI message is done, not inside the
 * press handler. `current_scale` mirrors the zoom percent shown in `comboScale`, and
 * `load_settings` mutes `comboScale`'s change handler while the code sets the box itself.
 * `position` records which skin, top or bottom, is showing, and `Template` switches the background
 * and every button to match. `guMenu_Resize` holds the control at a fixed height and a minimum
 * width, rebuilds the stretched centre strips and places the controls for the current width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using guViewerEx.Properties;
using System.Drawing.Drawing2D;

namespace guViewerEx
{
    public partial class guMenu : UserControl
    {
        //sizes
        private const int HEIGHT = 26;
        /// <summary>
        /// Width of the left and right end-cap images; the centre strip fills the width minus both
        /// caps.
        /// </summary>
        private const int SEC_WIDTH = 3;
        /// <summary>
        /// Vertical offset that puts every button inside the single row, replacing the designer's
        /// stacked rows.
        /// </summary>
        private const int BUTTON_TOP = 4;

        //delegates
        private event VoidEventHandler button_position;
        private event VoidEventHandler button_open;
        private event ColorEventHandler button_color;
        private event ScaleModeEventHandler button_scale;
        private event BoolEventHandler button_lock;
        private event IntEventHandler button_rotate;
        private event IntEventHandler combo_image;
        private event IntEventHandler combo_scale;
        private event VoidEventHandler mouse_enter;
        private event VoidEventHandler mouse_leave;

        /// <summary>
        /// Zoom percent last shown or sent; the plus and minus buttons step it by 10.
        /// </summary>
        private int current_scale;
        /// <summary>
        /// Set on the first enter so that moving between child controls raises `mouse_enter` only
        /// once.
        /// </summary>
        private bool mouse_in;
        /// <summary>
        /// While true, `comboScale_SelectedIndexChanged` ignores changes so that code-driven
        /// updates are not reported as user choices.
        /// </summary>
        private bool load_settings;

        #region EVENT
        /// <summary>
        /// Each public event forwards add/remove to a private backing event, which the press
        /// handlers pass to BeginInvoke.
        /// </summary>
        public event VoidEventHandler MouseEnterEx
        {
            add
            {
                mouse_enter += value;
            }
            remove
            {
                mouse_enter -= value;
            }
        }
        public event VoidEventHandler MouseLeaveEx
        {
            add
            {
                mouse_leave += value;
            }
            remove
            {
                mouse_leave -= value;
            }
        }
        public event VoidEventHandler Button_Position 
        { 
            add 
            { 
                button_position += value; 
            } 
            remove 
            { 
                button_position -= value; 
            } 
        }
        public event VoidEventHandler Button_Open
        {
            add
            {
                button_open += value;
            }
            remove
            {
                button_open -= value;
            }
        }
        public event ColorEventHandler Button_Color
        {
            add
            {
                button_color += value;
            }
            remove
            {
                button_color -= value;
            }
        }
        public event ScaleModeEventHandler Button_Scale
        {
            add
            {
                button_scale += value;
            }
            remove
            {
                button_scale -= value;
            }
        }
        public event BoolEventHandler Button_Lock
        {
            add
            {
                button_lock += value;
            }
            remove
            {
                button_lock -= value;
            }
        }
        public event IntEventHandler Button_Rotate
        {
            add
            {
                button_rotate += value;
            }
            remove
            {
                button_rotate -= value;
            }
        }
        public event IntEventHandler Combo_Image
        {
            add
            {
                combo_image += value;
            }
            remove
            {
                combo_image -= value;
            }
        }
        public event IntEventHandler Combo_Scale
        {
            add
            {
                combo_scale += value;
            }
            remove
            {
                combo_scale -= value;
            }
        }
        #endregion

        //constructor
        public guMenu()
        {
            InitializeComponent();
            
            // All skin images are pinned to the top edge, because the control is a single strip
            // HEIGHT pixels tall.
            img_bottom_left.Top = 0;
            img_bottom_center.Top = 0;
            img_bottom_right.Top = 0;
            img_top_left.Top = 0;
            img_top_center.Top = 0;
            img_top_right.Top = 0;

            // Left caps start at x 0 and centre strips right after them; right caps are placed in
            // Resize because they depend on the width.
            img_bottom_left.Left = 0;
            img_bottom_center.Left = SEC_WIDTH;
            img_top_left.Left = 0;
            img_top_center.Left = SEC_WIDTH;

            // Only the bottom skin starts visible, matching the default `position` of Bottom. The
            // body images stay hidden because they serve only as source textures for the centre
            // strips.
            img_bottom_left.Visible = true;
            img_bottom_center.Visible = true;
            img_bottom_right.Visible = true;
            img_bottom_body.Visible = false;
            img_top_left.Visible = false;
            img_top_center.Visible = false;
            img_top_right.Visible = false;
            img_top_body.Visible = false;

            // The page combo keeps a fixed slot; the previous and next buttons are placed after
            // its right edge in Resize.
            comboPage.Top = 3;
            comboPage.Left = 56;
            comboPage.Width = 200;

            comboScale.Top = 3;
            comboScale.Width = 70;

            // Horizontal positions are set in Resize; only the shared top is fixed here.
            but_color_black.Top = BUTTON_TOP;
            but_color_gray.Top = BUTTON_TOP;
            but_color_white.Top = BUTTON_TOP;
            but_unlock.Top = BUTTON_TOP;
            but_next.Top = BUTTON_TOP;
            but_previous.Top = BUTTON_TOP;
            but_scale_height.Top = BUTTON_TOP;
            but_scale_minus.Top = BUTTON_TOP;
            but_scale_plus.Top = BUTTON_TOP;
            but_scale_screen.Top = BUTTON_TOP;
            but_scale_width.Top = BUTTON_TOP;
            but_scale_normal.Top = BUTTON_TOP;
            but_lock.Top = BUTTON_TOP;
            but_open.Top = BUTTON_TOP;
            but_menu_pos.Top = BUTTON_TOP;
            but_rotate_1.Top = BUTTON_TOP;
            but_rotate_2.Top = BUTTON_TOP;
            but_rotate_3.Top = BUTTON_TOP;
            but_rotate_4.Top = BUTTON_TOP;
        }

        #region EVENT HANDLERS
        private void guMenu_Load(object sender, System.EventArgs e)
        {
            // The flag keeps the initial selection from firing `combo_scale`; index 5 is the
            // "100%" entry in the designer's list.
            load_settings = true;
            comboScale.SelectedIndex = 5; //100
            current_scale = 100;
            
            // Start unlocked: `but_unlock` is the visible one, and `Locked` reads
            // `but_lock.Visible`.
            but_unlock.Visible = true;
            but_lock.Visible = false;
            load_settings = false;
        }
        #endregion

        private void guMenu_Resize(object sender, System.EventArgs e)
        {
            // Assigning Width here may raise Resize again, so the handler can run nested; each run
            // reads the current Width, and the outer run then continues with 600.
            if (Width < 600)
                Width = 600;

            // Example: Width 800 gives a centre strip 794 wide and a right cap at x 797.
            int w = Width;
            int w2 = w - 2 * SEC_WIDTH;

            // Height is forced back to HEIGHT on every resize, whatever the parent sets.
            Height = HEIGHT;

            img_bottom_right.Left = w - SEC_WIDTH;
            img_bottom_center.Width = w2;
            // A fresh bitmap the size of the strip is painted white, then the body image is drawn
            // over it.
            Bitmap b = new Bitmap(w2, HEIGHT);
            Graphics g = Graphics.FromImage(b);
            g.FillRectangle(Brushes.White, 0, 0, w2, HEIGHT);
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            // Nearest-neighbour scaling stretches the body image without blending; the draw is
            // wider than the bitmap, and whatever falls outside is clipped.
            g.DrawImage(img_bottom_body.Image, 0, 0, w * 3, HEIGHT);
            g.Dispose();
            // The old generated bitmap is disposed before it is replaced, so repeated resizes do
            // not pile up GDI images; on the first resize there is none to dispose.
            if (img_bottom_center.Image != null) img_bottom_center.Image.Dispose();
            img_bottom_center.Image = b;

            img_top_right.Left = w - SEC_WIDTH;
            img_top_center.Width = w2;
            b = new Bitmap(w2, HEIGHT);
            g = Graphics.FromImage(b);
            g.FillRectangle(Brushes.White, 0, 0, w2, HEIGHT);
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.DrawImage(img_top_body.Image, 0, 0, w * 3, HEIGHT);
            g.Dispose();
            if (img_top_center.Image != null) img_top_center.Image.Dispose();
            img_top_center.Image = b;

            #region sizes
            // Right-aligned group, for example at Width 800: the scale combo sits at 670 and the
            // lock/unlock pair at 778. Both lock buttons share one slot because only one is
            // visible at a time.
            comboScale.Left = w - 130;
            but_unlock.Left = w - but_unlock.Width - 6;
            but_lock.Left = but_unlock.Left;

            // With `comboPage` at 56 and 200 wide, previous lands at 262 and next at 283.
            but_previous.Left = comboPage.Left + comboPage.Width + 6;
            but_next.Left = but_previous.Left + but_previous.Width + 5;

            int w3;
            // The gap before the colour buttons shrinks with width. Below 700 it is 1000, which
            // pushes the colour buttons past the right edge so they are not seen. At 800 the
            // black, gray and white buttons land at 340, 361 and 382.
            if (w > 1000)
                w3 = 125;
            else if (w > 940)
                w3 = 100;
            else if (Width >= 800)
                w3 = 57;
            else if (Width >= 700)
                w3 = 60;
            else
                w3 = 1000;

            but_color_black.Left = but_next.Left + w3;
            but_color_gray.Left = but_color_black.Left + but_color_black.Width + 5;
            but_color_white.Left = but_color_gray.Left + but_color_gray.Width + 5;

            // Same gap for the rotate group, but with no 700 step, so the rotate buttons are
            // pushed off-screen for any width under 800.
            if (w > 1000)
                w3 = 125;
            else if (w > 940)
                w3 = 100;
            else if (Width >= 800)
                w3 = 57;
            else
                w3 = 1000;

            // The rotate buttons are laid out in the order 2, 4, 1, 3, not by number; at Width 800
            // they land at 439, 458, 477 and 498.
            but_rotate_2.Left = but_color_white.Left + w3;
            but_rotate_4.Left = but_rotate_2.Left + but_rotate_2.Width + 3;
            but_rotate_1.Left = but_rotate_4.Left + but_rotate_4.Width + 3;
            but_rotate_3.Left = but_rotate_1.Left + but_rotate_1.Width + 5;

            // Plus and minus flank the scale combo; the four scale-mode buttons are then stacked
            // leftward from plus with fixed gaps. At 800 that gives 649, 619, 595, 570 and 547.
            but_scale_minus.Left = comboScale.Left + comboScale.Width + 5;
            but_scale_plus.Left = comboScale.Left - but_scale_plus.Width - 5;
            but_scale_height.Left = but_scale_plus.Left - 30;
            but_scale_screen.Left = but_scale_height.Left - 24;
            but_scale_width.Left = but_scale_screen.Left - 25;
            but_scale_normal.Left = but_scale_width.Left - 23;

            // The menu-position and open buttons sit at the far left, before `comboPage` at 56.
            but_menu_pos.Left = 9;
            but_open.Left = but_menu_pos.Left + but_menu_pos.Width + 7;
            #endregion
        }

        //funqciebi

        #region MENU POSITION
        private void ChangeTemplate(MenuPositions pos)
        {
            // Shows one set of cap and centre images and hides the other. A value other than Top
            // or Bottom leaves visibility unchanged.
            switch (pos)
            {
                case MenuPositions.Top:
                    img_bottom_left.Visible = false;
                    img_bottom_center.Visible = false;
                    img_bottom_right.Visible = false;

                    img_top_left.Visible = true;
                    img_top_center.Visible = true;
                    img_top_right.Visible = true;
                    break;
                case MenuPositions.Bottom:
                    img_bottom_left.Visible = true;
                    img_bottom_center.Visible = true;
                    img_bottom_right.Visible = true;

                    img_top_left.Visible = false;
                    img_top_center.Visible = false;
                    img_top_right.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Must agree with the visible skin; only the `Template` setter changes it, after applying
        /// the new look.
        /// </summary>
        private MenuPositions position = MenuPositions.Bottom; //default value
        public MenuPositions Template
        {
            get
            {
                return position;
            }
            set
            {
                // The background is switched first, then each button swaps to the image set for
                // the same position.
                ChangeTemplate(value);

                but_color_black.SetTemplate(value);
                but_color_gray.SetTemplate(value);
                but_color_white.SetTemplate(value);
                but_unlock.SetTemplate(value);
                but_menu_pos.SetTemplate(value);
                but_next.SetTemplate(value);
                but_open.SetTemplate(value);
                but_previous.SetTemplate(value);
                but_scale_minus.SetTemplate(value);
                but_scale_plus.SetTemplate(value);
                but_scale_height.SetTemplate(value);
                but_scale_screen.SetTemplate(value);
                but_scale_width.SetTemplate(value);
                but_scale_normal.SetTemplate(value);
                but_rotate_1.SetTemplate(value);
                but_rotate_2.SetTemplate(value);
                but_rotate_3.SetTemplate(value);
                but_rotate_4.SetTemplate(value);
                but_lock.SetTemplate(value);

                position = value;
            }
        }
        #endregion

        #region LOCK, CHANGE IMAGE & SCALE
        public bool Locked
        {
            get
            {
                // Derived from which button is visible, so it stays in step with `Locked`'s setter
                // and with the press handlers.
                return but_lock.Visible;
            }
            set
            {
                // Only swaps visibility; unlike a press, setting it does not raise `Button_Lock`.
                but_unlock.Visible = !value; 
                but_lock.Visible = value;
            }
        }
        public void SetFiles(string[] files, int current)
        {
            // Called off the UI thread, the work is queued on the UI thread and the method returns
            // before the list is filled.
            if (comboPage.InvokeRequired)
                BeginInvoke(new SetFilesEventHandler(delegate (string[] v_files, int v_current)
                {
                    comboPage.Items.Clear();
                    // A null array leaves the list empty and no selection is set.
                    if (v_files == null) return;
                    for (int i = 0; i < v_files.Length; i++)
                        comboPage.Items.Add(v_files[i]);
                    // Setting the index raises `SelectedIndexChanged`, which reports the file
                    // through `combo_image`. `current` must be -1 or within the new list, or the
                    // combo throws.
                    comboPage.SelectedIndex = v_current;
                }), new object[] { files, current });
            else
            {
                comboPage.Items.Clear();
                if (files == null) return;
                for (int i = 0; i < files.Length; i++)
                    comboPage.Items.Add(files[i]);
                comboPage.SelectedIndex = current;
            }
        }
        public void ClearFiles()
        {
            comboPage.Items.Clear();
        }
        public void ShowNextImage()
        {
            // Wraps to the first item after the last. On an empty list the index is -1, both tests
            // fail, and nothing changes.
            if (comboPage.SelectedIndex < comboPage.Items.Count - 1)
                comboPage.SelectedIndex += 1;
            else if (comboPage.Items.Count > 0)
                comboPage.SelectedIndex = 0;
        }
        public void ShowLastImage()
        {
            // On an empty list this sets -1, which clears the selection.
            comboPage.SelectedIndex = comboPage.Items.Count - 1;
        }
        public void ShowFirstImage()
        {
            if (comboPage.Items.Count > 0)
                comboPage.SelectedIndex = 0;
        }
        public void ShowPercent(int percent)
        {
            // `current_scale` is set before the text, so the plus and minus steps continue from
            // the shown percent.
            current_scale = percent;
            load_settings = true;

            // The text is set synchronously with Invoke, so `load_settings` is still true while
            // the combo reacts. If the text selects a list item, the resulting change event is
            // ignored.
            if (comboScale.InvokeRequired)
                Invoke(new StringEventHandler(delegate(string value)
                {
                    comboScale.Text = value;
                }), new object[] { percent.ToString() + '%' });
            else
                comboScale.Text = percent.ToString() + '%';
            
            // Pending messages are processed while the flag is still set, so queued combo
            // notifications are muted too.
            Application.DoEvents();

            load_settings = false;
        }
        #endregion

        //ღილაკები
        #region BUTTONS

        #region SCALE
        private void but_scale_plus_Press()
        {
            // No upper bound: 100 becomes 110 and is shown as "110%" even though that is not a
            // list entry.
            current_scale = current_scale + 10;
            comboScale.Text = current_scale.ToString()+ '%';

            BeginInvoke(combo_scale, new object[] { current_scale });
        }

        private void but_scale_minus_Press()
        {
            // Lower floor: at 10 or below the press does nothing and raises no event; 20 steps
            // down to 10.
            if (current_scale <= 10)
                return;
            current_scale = current_scale - 10;
            comboScale.Text = current_scale.ToString() + '%';

            BeginInvoke(combo_scale, new object[] { current_scale });
        }
        #endregion

        #region LOCK
        private void but_lock_Press()
        {
            // The designer wires `but_unlock`'s Press here, so pressing the visible button swaps
            // it for `but_lock` and reports true.
            but_lock.Visible = true;
            but_unlock.Visible = false;
            BeginInvoke(button_lock, new object[] { true }); 
        }
        private void but_unlock_Press()
        {
            but_unlock.Visible = true;
            but_lock.Visible = false;
            BeginInvoke(button_lock, new object[] { false }); 
        }
        #endregion

        #region COLOR
        private void but_color_black_Press()
        {
            // The colour buttons differ only in the `Color` argument passed to subscribers.
            BeginInvoke(button_color, new object[] { Color.Black }); 
        }

        private void but_color_gray_Press()
        {
            BeginInvoke(button_color, new object[] { Color.Gray }); 
        }

        private void but_color_white_Press()
        {
            BeginInvoke(button_color, new object[] { Color.White }); 
        }
        #endregion

        #region SCALE MODE
        private void but_scale_height_Press()
        {
            BeginInvoke(button_scale, new object[] { ScaleMode.Height });
        }
        
        private void but_scale_width_Press()
        {
            BeginInvoke(button_scale, new object[] { ScaleMode.Width });
        }
        
        private void but_scale_screen_Press()
        {
            BeginInvoke(button_scale, new object[] { ScaleMode.Screen });
        }
        private void but_scale_normal_Press()
        {
            BeginInvoke(button_scale, new object[] { ScaleMode.Normal });
        }
        #endregion

        private void but_open_Press()
        {
            BeginInvoke(button_open);
        }

        private void but_menu_pos_Press()
        {
            // The menu flips its own skin first, then tells subscribers, which can move the
            // control.
            if (position == MenuPositions.Bottom)
                Template = MenuPositions.Top;
            else
                Template = MenuPositions.Bottom;
            BeginInvoke(button_position);
        }

        private void but_rotate_1_Press()
        {
            // Rotation arguments by button: 1 sends 90, 2 sends 270, 3 sends 180 and 4 sends 0.
            BeginInvoke(button_rotate, new object[] { 90 });
        }

        private void but_rotate_2_Press()
        {
            BeginInvoke(button_rotate, new object[] { 270 });
        }

        private void but_rotate_3_Press()
        {
            BeginInvoke(button_rotate, new object[] { 180 });
        }

        private void but_rotate_4_Press()
        {
            BeginInvoke(button_rotate, new object[] { 0});
        }

        public void but_previous_Press()
        {
            // Unlike ShowNextImage, neither step wraps: previous stops at the first item and next
            // at the last.
            if (comboPage.SelectedIndex > 0)
                comboPage.SelectedIndex -= 1;
        }

        public void but_next_Press()
        {
            if (comboPage.SelectedIndex < comboPage.Items.Count - 1)
                comboPage.SelectedIndex += 1;
        }

        #endregion

        #region COMBO BOXES
        private void comboPage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Every selection change is reported, including -1 and those caused by SetFiles or the
            // navigation methods.
            BeginInvoke(combo_image, new object[] { comboPage.SelectedIndex });
        }

        private void comboScale_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A user selection such as "250%" has its trailing '%' removed, "250" is parsed
            // straight into `current_scale`, and 250 is sent through `combo_scale`.
            if (!load_settings && comboScale.SelectedItem != null)
            {
                string val = comboScale.SelectedItem.ToString();
                if (Int32.TryParse(val.Substring(0, val.Length - 1), out current_scale))
                     BeginInvoke(combo_scale, new object[] { current_scale }); 
            }
        }
        #endregion

        #region ფოკუსის ევენთები
        private void guMenu_MouseEnter(object sender, System.EventArgs e)
        {
            // The control and all its children share this handler; the flag collapses their enter
            // events into one notification.
            if (!mouse_in)
            {
                mouse_in = true;
                BeginInvoke(mouse_enter);
            }
        }
        private void guMenu_MouseLeave(object sender, System.EventArgs e)
        {
            // A child's leave event reaches here too; leave is reported only when the pointer is
            // actually outside the whole control, which also clears `mouse_in` for the next enter.
            if (!ClientRectangle.Contains(PointToClient(MousePosition)))
            {
                mouse_in = false;
                BeginInvoke(mouse_leave);
            }
        }
        #endregion
    }
}
