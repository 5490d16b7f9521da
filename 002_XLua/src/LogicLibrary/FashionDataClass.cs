using fashion;

namespace LogicLibrary
{
    /// <summary>
    /// Plain per-costume record whose fields start at fixed defaults: star upgrade index -1, sort
    /// 0, default sort 999, and no config data until one is assigned.
    /// </summary>
    public class FashionDataClass
    {
        /// <summary>
        /// 时装ID
        /// </summary>
        public int fashionId = 0;
        /// <summary>
        /// 章节Id 已经领取状态
        /// </summary>
        public int activeIs = 0;
        /// <summary>
        /// 章节Id 已经领取状态
        /// </summary>
        public int upStarIs = -1;
        /// <summary>
        /// 0 未激活 1已激活 2 已穿戴
        /// </summary>
        public int nState = 0;
        /// <summary>
        /// 升星次数
        /// </summary>
        public int nStar = 0;
        /// <summary>
        /// 排序 -1为限时 -2为过期 0为默认序号
        /// </summary>
        public int nSort = 0;
        /// <summary>
        ///  默认排序编号
        /// </summary>
        public int defaultSort = 999;
        /// <summary>
        /// fashionpart_config.json 用于获取属性表
        /// </summary>
        public fashion.FashionData data = null;
    }

}
