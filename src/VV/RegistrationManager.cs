namespace VV
{
    /// <summary>
    /// The software registration the import threads of the patrol schedule, siteMATRIX patrol
    /// schedule and sureREC settings take hold of before they read a file. None of them asks it
    /// anything, so it holds no more than its construction.
    /// </summary>
    public class RegistrationManager
    {
    }
}
