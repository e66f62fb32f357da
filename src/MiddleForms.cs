namespace brileDex.client.DataRecovery
{
    /// <summary>
    /// The windows and flags the windows hand on to each other.
    /// </summary>
    public static class MiddleForms
    {
        public static LoseFileModeForm losefileForm;
        public static bool isFinish = false;
        public static bool IsSaveRecoveryFile = false;
    }
}
