/// <summary>
/// Kind of menu window (AfWindow picks it from the menu's json file); it sets how the sub menu
/// buttons are laid out. None is the default.
/// </summary>
public enum AFWindowType
{
    None,
    Activites,
    NoList,
    Others,
}
