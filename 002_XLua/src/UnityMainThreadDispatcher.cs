using UnityEngine;

/// <summary>
/// The "Dispatcher" object ProjectRoot makes first thing at start-up. Nothing in the client hands
/// it work: messages for the main thread go through AllaNor.MsgDispatch, which pumps its own queue.
/// </summary>
public class UnityMainThreadDispatcher : MonoBehaviour
{
}
