/// <summary>
/// Yields the given value inside a coroutine on this component, running an enumerator as a nested
/// coroutine and yielding anything else directly, then invokes the callback.
/// </summary>
public class Coroutine_Runner : UnityEngine.MonoBehaviour
{
	public void YieldAndCallback(object to_yield, System.Action callback)
	{
		StartCoroutine(CoBody(to_yield, callback));
	}

	private System.Collections.IEnumerator CoBody(object to_yield, System.Action callback)
	{
		if (to_yield is System.Collections.IEnumerator)
		{
			yield return StartCoroutine((System.Collections.IEnumerator)to_yield);
		}
		else
		{
			yield return to_yield;
		}
		callback();
	}
}
