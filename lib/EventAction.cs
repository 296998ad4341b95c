/*
 * A queued GUI action: the control whose event raised it and the work to do later on the
 * program's worker thread (the sample panels of the DELIB Module Demo keep a list of these).
 * The same shape as the one nested in the configuration utility's FormMain.
 */
using System;
using System.Windows.Forms;

public class EventAction
{
    public Control control;
    public Action action;

    public EventAction(Control _control, Action _action)
    {
        control = _control;
        action = _action;
    }
}
