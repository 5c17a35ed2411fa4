using System;


namespace TitleButton {
    using System;

    /// <summary>
    /// Same shape as EventHandler: the sender plus plain EventArgs.
    /// </summary>
    public delegate void MinTrayBtnClickedEventHandler(object sender, EventArgs e);
}
