using System.IO;
using CardSystem;
using Xunit;

public class ProtoMessageTests
{
    [Fact]
    public void ARequiredFieldIsWrittenAsZeroAndAnUnsetOptionalOneIsNot()
    {
        // A required field is written even as 0; an optional one left unset is not written.
        byte[] bytes = Global.ProtoSerialize(new ChapterInfo { chapterId = 9 }).ToArray();
        Assert.Equal(new byte[] { 0x08, 9, 0x10, 0 }, bytes);
        ChapterInfo unset = Global.ProtoDeserialize<ChapterInfo>(new MemoryStream(bytes));
        Assert.False(unset.redpointSpecified);
        Assert.Equal(0, unset.redpoint);
    }

    [Fact]
    public void MalformedBytesGiveTheDefault()
    {
        Assert.Null(Global.ProtoDeserialize<ChapterInfo>(new MemoryStream(new byte[] { 0x0A, 0x7F, 0x01 })));
    }
}
