/*
 * Checks a redemption code and passes it to the SDK gift-bag call, or shows a tip instead when the
 * code is empty or the player is on a cross server.
 */
namespace LogicLibrary
{
    public class DuiHuanPanelViewDataLogic : ModelBase
    {
        public void ConnectPHP(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                Global.Alert(Global.GetTip("C_K_input_num"));
                return;
            }
            if (Global.IsInCrossServer()){
                Global.Alert(Global.GetTip("CDK_L_10685"));                
                return;
            }                     
            GameSdkManager._instance.GetGiftBag(str);
            return;
        }
    }
}
