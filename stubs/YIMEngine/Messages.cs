// Stand-in for the voice and chat SDK's message classes: plain holders of the fields the program
// reads and sets. The stand-in never delivers a message.
namespace YIMEngine
{
    public class MessageInfoBase
    {
        public MessageBodyType MessageType { get; set; }
        public string SenderID { get; set; }
        public string RecvID { get; set; }
    }

    public class TextMessage : MessageInfoBase
    {
        public TextMessage()
        {
            MessageType = MessageBodyType.TXT;
        }

        public string Content { get; set; }
        public string AttachParam { get; set; }
    }

    public class CustomMessage : MessageInfoBase
    {
        public CustomMessage()
        {
            MessageType = MessageBodyType.CustomMesssage;
        }

        public byte[] Content { get; set; }
    }

    public class VoiceMessage : MessageInfoBase
    {
        public VoiceMessage()
        {
            MessageType = MessageBodyType.Voice;
        }

        public string Text { get; set; }
    }

    public class GiftMessage : MessageInfoBase
    {
        public GiftMessage()
        {
            MessageType = MessageBodyType.Gift;
        }

        public ulong RequestID { get; set; }
        public int GiftID { get; set; }
        public string Anchor { get; set; }
        public ExtraGifParam ExtParam { get; set; }
    }

    public class HistoryMsg
    {
    }

    public class ForbiddenSpeakInfo
    {
    }

    // The sender's details sent along with a gift.
    public class ExtraGifParam
    {
        public string NickName { get; set; }
        public string ServerArea { get; set; }
        public string Location { get; set; }
        public long Score { get; set; }
        public int Level { get; set; }
        public int VipLevel { get; set; }
        public string Extra { get; set; }
    }
}
