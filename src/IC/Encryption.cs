namespace IC
{
    /// <summary>
    /// IC's name for the password cipher that CommonClass.Encryption holds (SS and the analytics
    /// part keep the same cipher), so a password stored by one program reads back in the others.
    /// </summary>
    class Encryption : CommonClass.Encryption
    {
    }
}
