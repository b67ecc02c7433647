/*
 * Checks that PropertyMatch.FindByName works as a Predicate for List.Find over transfer
 * properties, and that it refuses a null property and an empty name.
 */
using System;
using System.Collections.Generic;
using EldeRen.Server.Contracts;
using Jalnora.Packages.TordeTixClient.CommandLine;
using Xunit;

namespace TordeTixClient.Tests
{
    public class PropertyMatchTests
    {
        [Fact]
        public void FindsAPropertyByNameInAList()
        {
            var properties = new List<TransferProp>
            {
                new StringProp("ServerKBName", "Sales"),
                new IntProp("ServerVersionId", 2),
            };

            // The method group is passed as the predicate. List.Find returns the first property
            // whose name matches, or null when none does.
            var found = properties.Find(new PropertyMatch("ServerVersionId").FindByName);

            Assert.Equal(2, Assert.IsType<IntProp>(found).Value);
            Assert.Null(properties.Find(new PropertyMatch("ServerRevisionsPage").FindByName));
        }

        [Fact]
        public void NullPropertyAndEmptyNameAreRefused()
        {
            // xUnit's Assert.Throws matches the exact type, so a null property must raise
            // ArgumentException itself, not a subclass such as ArgumentNullException.
            Assert.Throws<ArgumentException>(() => new PropertyMatch("ServerKBName").FindByName(null));
            Assert.Throws<TordeTixException>(() => new PropertyMatch("").FindByName(new StringProp("ServerKBName", "Sales")));
        }
    }
}
