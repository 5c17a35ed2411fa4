/*
 * Declares an event handler delegate taking a sender and plain EventArgs.
 */
using System;


namespace TitleButton {
    public delegate void MinTrayBtnClickedEventHandler(object sender, EventArgs e);
}
