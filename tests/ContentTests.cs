using PELVETRO.BLL.Content;
using PELVETRO.Model.Content;
using Xunit;

namespace PELVETRO.Tests
{
    public class ContentTests
    {
        [Fact]
        public void CategoryAddThenGet()
        {
            CategoryBL bl = new CategoryBL();
            Category c = new Category { CID = bl.GetPK(), SID = 1, ParentCid = 0, ColumnName = "新闻", ColumnEnglishName = "news" };
            Assert.Equal(1, bl.Add(c));
            Category back = bl.GetCategory(c.CID);
            Assert.Equal("新闻", back.ColumnName);
            Assert.Equal("news", back.ColumnEnglishName);
            Assert.Equal(1m, back.SID);
        }
    }
}
