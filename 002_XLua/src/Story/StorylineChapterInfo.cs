using System.IO;
using System.Collections.Generic;

    // Token: 0x02002B7F RID: 11135
    public class StorylineChapterInfo
    {
        // Token: 0x040224BE RID: 140990
        private Dictionary<int, StorylineInfo> section_sectionInfo_dic = new Dictionary<int, StorylineInfo>();
        // Token: 0x04010CF6 RID: 68854
        public int chapter;
        // Token: 0x04010CF7 RID: 68855
        public string chapterName;
        // Token: 0x04010CF8 RID: 68856
        public int chapterStars;
        // Token: 0x04010CF9 RID: 68857
        public List<StorylineChapterRewardsInfo> chapterRewardsInfosList = new List<StorylineChapterRewardsInfo>();
        // Token: 0x04010CFA RID: 68858
        public string chapterTextureName;
        // Token: 0x04010CFB RID: 68859
        public string chapterBGTextureName;
        // Token: 0x04010CFC RID: 68860
        public string chapterSectionDetailPanelBGTex;

        // Token: 0x0600FC76 RID: 64630 RVA: 0x003C5080 File Offset: 0x003C3280
        public void SetChapterSections(int section, StorylineInfo sectionObject)
        {
            // The first object stored for a section wins; later calls with the same section are
            // ignored.
            if (!this.section_sectionInfo_dic.ContainsKey(section))
            {
                this.section_sectionInfo_dic.Add(section, sectionObject);
            }
        }

        // Token: 0x0600FC77 RID: 64631 RVA: 0x003C50A0 File Offset: 0x003C32A0
        public StorylineInfo GetSectionObject(int section)
        {
            StorylineInfo result = null;
            // A missing section is logged and null is returned, so callers must handle null.
            if (!this.section_sectionInfo_dic.TryGetValue(section, out result))
            {
                LoggerHelper.Error("checkpoints_copyDB不存在" + this.chapter.ToString() + "章节关卡：" + section.ToString(), null);
            }
            return result;
        }
        // Token: 0x0600FC78 RID: 64632 RVA: 0x003C50EC File Offset: 0x003C32EC
        public Dictionary<int, StorylineInfo> GetAllSectionObjects()
        {
            // Returns the internal dictionary itself, so any change a caller makes alters this
            // chapter's data.
            return this.section_sectionInfo_dic;
        }

        // Token: 0x0600FC79 RID: 64633 RVA: 0x003C50F4 File Offset: 0x003C32F4
        public void SetChapterRewards(List<StorylineChapterRewardsInfo> rewardsList)
        {
            // Stores the caller's list without copying it, so later changes to that list show up
            // here.
            this.chapterRewardsInfosList = rewardsList;
        }
        // Token: 0x0600FC7A RID: 64634 RVA: 0x003C5100 File Offset: 0x003C3300
        public List<StorylineChapterRewardsInfo> GetChapterRewards()
        {
            return this.chapterRewardsInfosList;
        }
    }
