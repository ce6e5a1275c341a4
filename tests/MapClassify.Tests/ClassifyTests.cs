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
    }
}
