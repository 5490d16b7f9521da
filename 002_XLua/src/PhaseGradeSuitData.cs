/// <summary>
/// One suit of the god power equipment, as GodPowerEquipPanelData reads it from its config text
/// ("grade;name;count"): the grade it belongs to, its name and how many pieces of that grade
/// complete it.
/// </summary>
public class PhaseGradeSuitData
{
    public int pahseGrade;

    public string suitName;

    public int needNum;
}
