/*
 * A model holding one flag that every dispose resets to false.
 */
using AllaNor;
namespace LogicLibrary
{
    class JingYanPanelLogic : ModelBase
    {
        public bool ignoreRechargeVip = false;//该次进入是否忽略充值VIP经验加成，用于重要对话

        public override void Dipsose()
        {
            base.Dipsose();
            ignoreRechargeVip = false;
        }
    }
}
