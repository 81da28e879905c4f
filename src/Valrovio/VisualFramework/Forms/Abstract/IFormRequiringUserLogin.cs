namespace Valrovio.VisualFramework.Forms.Abstract
{
    /// <summary>
    /// A form that opens only after a user has logged in and acts for that user.
    /// </summary>
    /// <typeparam name="T">The type of the user's id.</typeparam>
    public interface IFormRequiringUserLogin<T>
    {
        /// <summary>
        /// Sets the id of the user who logged in, before the form is shown.
        /// </summary>
        void SetUserLoginId(T userLoginId);
    }
}
