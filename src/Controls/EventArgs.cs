/*
 * Declares the event argument types and the delegate signatures the controls raise. Five of the
 * nine argument types are empty markers. The others carry a load method, a menu key, or a flag a
 * handler can change, and CheckOut also carries the value being checked.
 */
using System;
using Obdalin.Framework;

namespace Obdalin.Controls
{
    public class LoadBlockEventArgs : EventArgs
    {
        public LoadBlockEventArgs(TagDBMoveMethod loadMethod)
        {
            LoadMethod = loadMethod;
        }

        /// <summary>
        /// Only the constructor sets this, so the move stays fixed for the life of the argument.
        /// </summary>
        public TagDBMoveMethod LoadMethod { get; private set; }
    }

    public class SaveRowEventArgs : EventArgs
    {
    }

    public class BeforeActionEventArgs : EventArgs
    {
    }

    public class BeforeDataDeleteEventArgs : EventArgs
    {
        /// <summary>
        /// Defaults to true, and handlers change it to pass their decision back to whoever raised
        /// the event.
        /// </summary>
        public bool CalcelDelete = true;
    }

    public class AfterDataDeleteEventArgs : EventArgs
    {
    }

    public class CancelEditEventArgs : EventArgs
    {
    }

    public class CheckOutEventArgs : EventArgs
    {
        public CheckOutEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        public object NewValue { get; private set; }

        /// <summary>
        /// Defaults to true. InputTextBox.CheckOutValue reads it after raising CheckOut, and if a
        /// handler set it to false the column's previous value is put back.
        /// </summary>
        public bool VailDataOK = true;
    }

    public class WinBeforeSelectEventArgs : EventArgs
    {
    }

    public class FunMenusEventArgs : EventArgs
    {
        public FunMenusEventArgs(string menuKey)
        {
            MenuKey = menuKey;
        }

        public string MenuKey { get; private set; }
    }

    public delegate void LoadBlockEventHandler(object sender, LoadBlockEventArgs e);
    public delegate void SaveRowEventHandler(object sender, SaveRowEventArgs e);
    public delegate void BeforeActionEventHandler(object sender, BeforeActionEventArgs e);
    public delegate void BeforeDataDeleteEventHandler(object sender, BeforeDataDeleteEventArgs e);
    public delegate void AfterDataDeleteEventHandler(object sender, AfterDataDeleteEventArgs e);
    public delegate void CancelEditEventHandler(object sender, CancelEditEventArgs e);
    public delegate void CheckOutEventHandler(object sender, CheckOutEventArgs e);
    /// <summary>
    /// Takes the same CheckOutEventArgs as CheckOutEventHandler, so one handler method can serve
    /// either delegate.
    /// </summary>
    public delegate void dgCheckOutEventHandler(object sender, CheckOutEventArgs e);
    public delegate void dgWinBeforeSelectEventHandler(object sender, WinBeforeSelectEventArgs e);
    public delegate void FunMenusEventHangler(object sender, FunMenusEventArgs e);
}
