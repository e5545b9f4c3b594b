/*
 * Hides the mouse cursor after the pointer stops and slides the main form's menu bar in and out,
 * using the form's mouse and menu timers. The form's move and menu enter/leave events call in
 * here. Movement shows the cursor and restarts the 800 ms mouse timer, but only in the Image
 * state; its tick hides the cursor and saves the position, so jitter of 3 pixels or less won't
 * show it again. Entering the menu slides it in on a worker thread, and the 2000 ms menu timer
 * slides it out unless it is locked. MainForm must be set first, since every method uses form.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace guViewerEx {
	/*	Класс выполняет функции скрытия и отображения главного меню и курсора мыши.	*/
	internal class MouseEx {
		
		// Событие, отвечающее за видимость курсора
		private CursorVisibleEventHandler cursorVisibleHandler;
		public event CursorVisibleEventHandler CursorVisible {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { cursorVisibleHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { cursorVisibleHandler -= value; }
		}
		
		// Текущее состояние
		private UserState state = UserState.OpenFile;
		public UserState State {
			get { return state; }
			// Setting the state forces a move check with null arguments: the cursor shows and the
			// hide timer runs again only if the new state is Image.
			set { state = value; MouseMove(null, null); }
		}
		
		// Обновить состояние меню
		public void Refresh() {
			if (form.MainMenu.ClientRectangle.Contains(form.MainMenu.PointToClient(Control.MousePosition))) {
				mouse_in = true;
				form.timer_menu.Start();
			}
			else {
				mouse_in = false;
				form.timer_menu.Start();
				form.focus.Focus();
			}
		}
		
		// Форма, которой управляем
		private frmMain form;
		public frmMain MainForm {
			get { return form; }
			set {
				form = value;
				form.timer_mouse.Interval = TIMER_MOUSE;
				form.timer_menu.Interval = TIMER_MENU;
				// Timers start only if the menu is unlocked and the cursor is outside it, so a
				// locked menu keeps its place.
				if (!form.MainMenu.Locked)
					if (!form.MainMenu.ClientRectangle.Contains(form.MainMenu.PointToClient(Control.MousePosition))) {
						form.timer_menu.Start();
						form.timer_mouse.Start();
					}
			}
		}

		// Блокировка изменения состояния, для случаев, где в этом не будет ничего хорошего
		private bool move_locked = false;
		
		// Событие при движении мышки. e = null - принудительная проверка, без проверки смещения курсора
		public void MouseMove(object sender, MouseEventArgs e) {
			if (!move_locked) {
				// A null e skips the jitter test; a real event counts only if IsRealMove sees a
				// shift.
				if ((e != null) && (!IsRealMove(e.Location)))
					return;
				Visible = true;
				form.timer_mouse.Stop();
				// Setting (0,0) marks "no saved position", so IsRealMove returns true until
				// TickMouse saves a new one.
				last_location.X = 0;
				last_location.Y = 0;
				if (state == UserState.Image)
					form.timer_mouse.Start();
			}
		}
		
		// Событие при заходе мыши в пределы меню
		private bool mouse_in = false;
		public void MouseEnterMenu() {
			if (!mouse_in) {
				mouse_in = true;
				ShowMenu(true);
				// Stop then Start makes the menu countdown begin again from zero.
				form.timer_menu.Stop();
				form.timer_menu.Start();
			}
		}
		
		// Событие при выходе мыши за пределы меню
		public void MouseLeaveMenu() {
			if (mouse_in) {
				mouse_in = false;
				form.timer_menu.Stop();
				if (!form.MainMenu.Locked)
					form.timer_menu.Start();
				form.focus.Focus();
			}
		}
		
		/*	Таймеры и переменные	*/
		// Mouse upd
		private const int TIMER_MOUSE = 800;
		private bool visible = true;
		private Point last_location = new Point(0, 0);
		public bool Visible {
			set {
				if (visible != value) {
					// Handlers run only on an actual change, and one must be subscribed, because
					// the delegate is called without a null check.
					cursorVisibleHandler(value);
					visible = value;
				}
			}
			get { return visible; }
		}

		// Делаем реальное скрытие мыши, если курсор не над меню
		public void TickMouse(object sender, EventArgs e) {
			if (state == UserState.Image)
				if (!mouse_in) {
					Visible = false;
					last_location = frmMain.CursorPosition;
					form.timer_mouse.Stop();
				}
		}
		
		// Делаем реальное скрытие меню, если курсор не над меню
		private const int TIMER_MENU = 2000;
		public void TickMenu(object sender, EventArgs e) {
			if (!mouse_in)
				if (!form.MainMenu.Locked) {
					ShowMenu(false);
					form.timer_menu.Stop();
				}
		}
		
		/*	Показать\скрыть меню	*/
		public Thread menuThread = null;
		private void ShowMenu(bool value) {
			// Any running slide is aborted and joined before a new one starts, so two threads
			// never move the menu at once.
			if (menuThread != null)
				try {
					menuThread.Abort();
					menuThread.Join();
				}
				catch { }
				
			menuThread = new Thread(new ThreadStart(
					delegate {
						// The menu moves 2 pixels every 20 ms; for example, a 24-pixel menu needs
						// 12 steps, about 240 ms.
						int step = 2;
						int delay = 20;
						// For the Bottom template, the menu is shown at Top = Height - menu height
						// and hidden at Top = Height; otherwise the limits are 0 and -menu height.
						if (form.MainMenu.Template == MenuPositions.Bottom)
						{
							if (value)
							{
								while (form.MainMenu.Top > form.Height - form.MainMenu.Height)
								{
									form.MainMenu_Top(-step);
									Thread.Sleep(delay);
								}
							}
							else
							{
								while (form.MainMenu.Top < form.Height)
								{
									form.MainMenu_Top(step);
									Thread.Sleep(delay);
								}
								form.focus_Focus();
							}
						}
						else
						{
							if (value)
							{
								while (form.MainMenu.Top < 0)
								{
									form.MainMenu_Top(step);
									Thread.Sleep(delay);
								}
							}
							else
							{
								while (form.MainMenu.Top > -form.MainMenu.Height)
								{
									form.MainMenu_Top(-step);
									Thread.Sleep(delay);
								}
								form.focus_Focus();
							}
						}
					}));
			menuThread.Start();
		}

		// Курсор передвинулся на столько, чтобы считать, что это не случайно
		private bool IsRealMove(Point point) {
			// Example: with a saved point of (100,100), (103,101) is jitter and returns false,
			// while (104,100) returns true.
			if ((last_location.X == 0) && (last_location.Y == 0))
				return true;
			if (Math.Abs(last_location.X-point.X) > 3)
				return true;
			if (Math.Abs(last_location.Y-point.Y) > 3)
				return true;
			return false;
		}
	}
}
