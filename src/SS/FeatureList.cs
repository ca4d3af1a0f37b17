namespace SS
{
    /// <summary>
    /// The feature codes the site check asks a transmitter about through
    /// NetworkManager.IsSupportFeature: the group in the high 16 bits and the 1-based index in the
    /// low 16 bits, as FeatureListPacketManager.SupportFeature reads them. Each is the feature of
    /// VV.FeatureList named beside it (group * 10000 + index there).
    /// </summary>
    static class FeatureList
    {
        // AlarmAndRelayFeature.SupportBuiltInArmDisArmInput (20022): the input that arms and disarms
        public const uint TXER_FEATURE_SECOND_DI = 0x00020016;
        // EventMatrixFeature.SupportDialbackAction (50009)
        public const uint TXER_FEATURE_DIAL_BACK = 0x00050009;
        // EventMatrixFeature.Limit1DialbackEntry (50031)
        public const uint TXER_FEATURE_1_DIAL_BACK_ENTRY = 0x0005001F;
        // System.SupportSureRecRecordingStatus (90035): the recording status packet
        public const uint TVT_FEATURE_PPB_TX_REC_STATUS = 0x00090023;
    }
}
