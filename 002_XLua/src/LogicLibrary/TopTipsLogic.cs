using YouYiBase;
using YouYiCommon;
using Google.Protobuf;
using Framework;
using AllaNor;
using Google.Protobuf.Collections;
using HotfixCore;
using YouYiMessage;

namespace LogicLibrary
{
    /// <summary>
    /// Empty internal class with no members, so it holds no logic.
    /// </summary>
    class TopTipsLogic
    {
    }
}
