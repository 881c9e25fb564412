using Protocol = global::ELDETEC.SOLLALOR.Replicator.Replicator;
using Backend.Tests.Security;
using ELDETEC.SOLLALOR.Replicator;
using Xunit;

namespace Backend.Tests.BipReplication
{
    /// <summary>
    /// 011's BIP side of the replication protocol (the body of Bip.aspx): it answers each
    /// operation encrypted, and the SOLLALOR side decrypts the answer. The data transfer itself
    /// needs the SQL Server bulk copy of the BIP databases and is not run here. The SOLLALOR side's
    /// update reports a disabled replicator.
    /// </summary>
    public class BipSideReplicatorTests
    {
        private static void UpdateBip()
        {
            BipSideReplicator.UpdateBip();
        }

        [Fact]
        public void Bip_side_answers_TEST_and_an_unknown_operation_encrypted_for_the_Sollalor_side()
        {
            string test = SecurityDatabase.InWebRequest("Bip.aspx", "AUTHORIZATION_TOKEN=123&OPERATION=TEST&VERSION=1.0.0.0", UpdateBip);
            Assert.NotEqual("TEST", test);
            Assert.Equal("TEST", Protocol.Decrypt(test));

            string unknown = SecurityDatabase.InWebRequest("Bip.aspx", "AUTHORIZATION_TOKEN=123&OPERATION=CLEAN&VERSION=1.0.0.0", UpdateBip);
            Assert.Equal("UNKNOWN_OPERATION", Protocol.Decrypt(unknown));
        }

        [Fact]
        public void Sollalor_side_update_of_a_disabled_replicator_reports_it_disabled()
        {
            bool enabled = SollalorSideReplicator.Enabled;
            SollalorSideReplicator.Enabled = false;
            try
            {
                Assert.Equal(SollalorSideReplicator.BIP_DISABLED, SollalorSideReplicator.UpdateBip());
            }
            finally
            {
                SollalorSideReplicator.Enabled = enabled;
            }
        }
    }
}
