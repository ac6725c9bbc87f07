/*
 * Checks that CSingletonProvider<T>.Instance yields a non-null object and the same reference on a
 * second access.
 */
using System.Text;
using Xunit;

namespace torrelio.Tools.Tests
{
    public class CSingletonProviderTests
    {
        [Fact]
        public void InstanceIsCreatedOnceAndShared()
        {
            StringBuilder sb = CSingletonProvider<StringBuilder>.Instance;
            Assert.NotNull(sb);
            Assert.Same(sb, CSingletonProvider<StringBuilder>.Instance);
        }
    }
}
