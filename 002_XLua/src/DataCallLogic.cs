/// <summary>
/// The hook through which a view hands its lifecycle and clicks to its LogicLibrary logic. A view
/// holds one field per event (LogicOnDestroy, LogicAFUIInit, LogicGou_Click, ...); the logic fills
/// them with its handlers when the view's Awake message reaches it, and the view calls them with
/// the event's param (null for clicks).
/// </summary>
public delegate void DataCallLogic(object param);
