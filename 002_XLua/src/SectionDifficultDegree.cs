/// <summary>
/// Difficulty of a storyline section, read as a number from the section config (_section_level).
/// Only Elite is named by the callers and nothing gives its number, so it keeps declaration order.
/// </summary>
public enum SectionDifficultDegree
{
	Elite
}
