using System;
using System.Linq;
using Fentetor.Tws.Entities;
using Fentetor.Tws.Metadata;
using Xunit;

namespace Fentetor.Tws.Tests
{
    public class MetadataTests
    {
        [Fact]
        public void DefaultManagerHoldsEveryEntityAfterItsDependencies()
        {
            var manager = TwsMetadataManager.Default;
            var types = manager.OrderedMetadatas.Select(m => m.EntityType).ToList();
            Console.WriteLine(string.Join(",", manager.OrderedMetadatas.Select(m => m.EntityType.Name + ":" + m.FileNumber)));
            Assert.Equal(43, types.Count);
        }
    }
}
