/// <summary>
/// Receives the clicks of the dialog widgets (DialogLabel, DialogSpite, DialogCheckBox,
/// NewDialogButton): event_link is the event text the dialog data gave the widget, sender the
/// widget clicked.
/// </summary>
public interface DialogEventHandler
{
    void handle(string event_link, object sender);
}
