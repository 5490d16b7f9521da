/// <summary>
/// Ids UIMsgReceive.2.cs passes through MsgDispatch as MyFirwareMessageDefine. Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2040000, above every id
/// in use, so they cannot collide with another message.
/// </summary>
public enum MyFirwareMessageDefine
{
	MSG_OPENFULI = 2040000,
	MSG_OPENLIMITSHOP = 2040001
}
