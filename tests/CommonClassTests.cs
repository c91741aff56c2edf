using Services.DAL;
using Xunit;

namespace Services.DAL.Tests
{
    public class CommonClassTests
    {
        [Fact]
        public void ExpressOrderWithoutAddressIsRefusedBeforeTheDatabase()
        {
            CommonClass common = new CommonClass();
            Assert.Equal("ERROR", common.PostCustomerExpressBillDetail("快递", "上门", "送货", "", "张三", "138", "深圳", "李四", "139", "1", "1", "件", "衣服"));
        }
    }
}
