/*
 * Emoji decoding waits one frame, then runs RealDecodeEmo unless isDecoded was already set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ChatMessageChatText : ChatText
{
    protected override IEnumerator decodeEmo()
    {
        yield return 0;

        if (isDecoded) yield break;
        isDecoded = true;

        RealDecodeEmo();
    }
}
