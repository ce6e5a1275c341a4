using Xunit;

namespace MapClassify.Tests
{
    /// <summary>
    /// 初始类别中心是随机的，所以每种分类都多次运行
    /// </summary>
    public class ClassifyTests
    {
        [Fact]
        public void KMeansSeparatesTwoGroups()
        {
            Map map = EnviImage.TwoGroups(6, 4, 3);

            for (int run = 0; run < 20; run++)
                EnviImage.AssertTwoGroups(map, new KMeansClassify(map, 2).Execute());
        }

        [Fact]
        public void IsodataSeparatesTwoGroupsAndNeverThrows()
        {
            Map map = EnviImage.TwoGroups(6, 4, 3);

            for (int run = 0; run < 20; run++)
                EnviImage.AssertTwoGroups(map, new IsodataClassify(map, 2, 2, 10, 100, 2, 4).Execute());
        }

        [Fact]
        public void IsodataGivesThePixelsOfARemovedClassToTheNearestClass()
        {
            //左半20，右半200，其中两个像元为255：分裂出只含这两个像元的类，样本数少于3而被去除
            byte[] data = new byte[8 * 4];
            for (int k = 0; k < data.Length; k++)
                data[k] = (byte)(k % 8 < 4 ? 20 : 200);
            data[14] = data[22] = 255;
            Map map = EnviImage.Open(8, 4, data);

            for (int run = 0; run < 20; run++)
                EnviImage.AssertTwoGroups(map, new IsodataClassify(map, 2, 3, 10, 10, 2, 2).Execute());
        }

        [Fact]
        public void IsodataMergesTheClosestClassesWhenDistancesExceed255()
        {
            //三个波段，左半0，右半上两行130、下两行230：只有右半两组的距离300小于350
            byte[] data = new byte[8 * 4 * 3];
            for (int k = 0; k < data.Length; k++)
                data[k] = (byte)(k % 8 < 4 ? 0 : k % 32 < 16 ? 130 : 230);
            Map map = EnviImage.Open(8, 4, data);

            for (int run = 0; run < 20; run++)
                EnviImage.AssertTwoGroups(map, new IsodataClassify(map, 6, 1, 10, 350, 2, 2).Execute());
        }
    }
}
