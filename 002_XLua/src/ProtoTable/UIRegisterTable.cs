namespace ProtoTable
{
    /// <summary>
    /// The UI registration table's panel ids. TitleData names EUIID_TITLEPANEL as a panel's system id;
    /// nothing tells its number, so it keeps declaration order.
    /// </summary>
    public class UIRegisterTable
    {
        public enum EUIID
        {
            EUIID_TITLEPANEL,
        }
    }
}
