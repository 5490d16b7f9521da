/// <summary>
/// The handler of relation (friend) commands that ActionDispatcher.Reflect names. No file holds a
/// listener for its commands, so a request sent under its id reaches no one.
/// </summary>
public class RelationCommandHandler
{
}
