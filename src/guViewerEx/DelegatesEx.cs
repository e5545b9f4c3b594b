/*
 * Declares the viewer's shared enumerations (scroll direction, image scale mode, menu position,
 * settings storage, update-check result and user-visible state) and the delegate signatures its
 * components use to raise events. Most delegates carry no argument or a single value;
 * SetFilesEventHandler carries a file list together with an index into it.
 */
using System;

namespace guViewerEx
{
    public enum Direction
    {
        Nowhere,
        Up,
        Down,
        Left,
        Right
    }

    public enum ScaleMode
    {
        Normal,
        Width,
        Height,
        Screen,
        User
    }

    public enum MenuPositions
    {
        Top,
        Bottom
    }

    public enum SettingsSource
    {
        NotSet,
        Registry,
        INI
    }

    /// <summary>
    /// ToolsEx.CheckUpdates returns only Available, Unavailable or ConnectionError; Connected is an
    /// intermediate value that ParseData sets and CheckUpdates replaces before returning.
    /// </summary>
    public enum UpdateState
    {
        Available,
        Unavailable,
        ConnectionError,
        TimeElapsed,
        Connected
    }

    //управляемое состояние
    public enum UserState
    {
        Image,
        OpenFile,
        About
    }

    public delegate void VoidEventHandler();
    public delegate void ButtonEvent();
    public delegate void BoolEventHandler(Boolean value);
    public delegate void IntEventHandler(int value);
    public delegate void StringEventHandler(String value);
    public delegate void ScaleModeEventHandler(ScaleMode mode);
    public delegate void CursorVisibleEventHandler(Boolean value);
    public delegate void SetFilesEventHandler(String[] v_files, int v_current);
    public delegate void ColorEventHandler(System.Drawing.Color color);

    //события обработки меню
    public delegate void guMenuEventHandler(guMenu menu);
}
