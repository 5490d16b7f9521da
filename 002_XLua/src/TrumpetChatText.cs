/*
 * Overrides ChatText's emoticon decoding to wait one frame, set isDecoded, then call
 * RealDecodeEmo.
 */
using UnityEngine;
using System.Collections;

public class TrumpetChatText : ChatText
{

    protected override IEnumerator decodeEmo()
    {
        yield return 0;
        isDecoded = true;
        RealDecodeEmo();
    }


}
