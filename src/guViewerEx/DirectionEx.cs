/*
 * Keeps one independent flag per movement direction, so several can be set at once. Add and Remove
 * change a single flag, the constructor and Clear reset all four, and IsSet reads them back, with
 * Direction.Nowhere reporting that no flag is set.
 */
namespace guViewerEx
{
	class DirectionEx
	{
		private bool dir_up;
		private bool dir_down;
		private bool dir_left;
		private bool dir_right;

		public DirectionEx()
		{
			dir_up = false;
			dir_down = false;
			dir_left = false;
			dir_right = false;
		}

		public void Clear()
		{
			dir_up = false;
			dir_down = false;
			dir_left = false;
			dir_right = false;
		}

		/// <summary>
		/// A value that matches none of the four cases, such as Nowhere, leaves every flag
		/// unchanged.
		/// </summary>
		public void Add(Direction value)
		{
			switch (value)
			{
				case Direction.Up:
					dir_up = true;
					break;
				case Direction.Down:
					dir_down = true;
					break;
				case Direction.Left:
					dir_left = true;
					break;
				case Direction.Right:
					dir_right = true;
					break;
			}
		}
		public void Remove(Direction value)
		{
			switch (value)
			{
				case Direction.Up:
					dir_up = false;
					break;
				case Direction.Down:
					dir_down = false;
					break;
				case Direction.Left:
					dir_left = false;
					break;
				case Direction.Right:
					dir_right = false;
					break;
			}
		}

		public bool IsSet(Direction value)
		{
			switch (value)
			{
				case Direction.Up:
					return dir_up;
				case Direction.Down:
					return dir_down;
				case Direction.Left:
					return dir_left;
				case Direction.Right:
					return dir_right;
				// True only when all four flags are false, for example after Clear, or after
				// Add(Up) followed by Remove(Up).
				case Direction.Nowhere:
					if(!dir_up && !dir_down && !dir_left && !dir_right)
						return true;
					else
						return false;
				default:
					break;
			}			
			// Any value without its own case reaches here through default and reports false.
			return false;
		}
	}
}
