namespace BaseGameUtils
{
    /// <summary>
    /// Told the outcome of each sign-in attempt, on the UI thread.
    /// </summary>
    public interface IGameHelperListener
    {
        void OnSignInFailed();

        void OnSignInSucceeded();
    }
}
