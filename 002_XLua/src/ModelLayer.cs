/// <summary>
/// Unity layer a loaded model is put on; Model3DLoader maps each to its layer name.
/// Callers store it as an int (objlayer, default 1) and cast it back. Nothing gives the numbers, so
/// members keep the order of Model3DLoader's layer table.
/// </summary>
public enum ModelLayer
{
	Game,
	NGUI,
	UIMODE,
	NGUITOP,
	Temporary,
	MODEREF,
	MASKEFFECT,
	STORY,
	NPC,
	BodyShadow,
	MapCollider,
	Effect,
	CreateRole
}
