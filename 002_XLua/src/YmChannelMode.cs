/// <summary>
/// The voice channel GameYTalkManager puts the player in: none (mute), the anchor's channel, the
/// command channel of the player's server and nation, or the player's guild channel.
/// </summary>
public enum YmChannelMode
{
    mute,
    anchor,
    command,
    guild,
}
