using System;

using Fenlalio.CommonLibrary.Entities.Logging;
using AlneDex.POT.Entities.Pot.BusinessTransactions;
using Xunit;

namespace AlneDex.POT.Entities.Tests
{
    public class BTLogJobTests : JobTest
    {
        [Fact]
        public void PersistBTLogListSavesTheLogsThatTheDisplayModelFindsByTheirIds()
        {
            BTLog first = NewLog("J10-1", new DateTime(2026, 1, 1));
            BTLog second = NewLog("J10-2", new DateTime(2026, 1, 2));

            PersistBTLogListBusinessTransaction persist = PersistBTLogs(first, second);

            Assert.True(persist.Output.Success);
            Assert.Equal("J10-1", DisplayBTLog(CommonDatabase, first.Id).BTLog.TSUniqueReference);
            Assert.Equal("J10-2", DisplayBTLog(CommonDatabase, second.Id).BTLog.TSUniqueReference);
        }
    }
}
