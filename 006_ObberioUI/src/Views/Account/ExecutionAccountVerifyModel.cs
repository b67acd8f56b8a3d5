namespace Obberio.UI.Views.Account;

/// <summary>
/// ExecutionAccountVerifyModel.
/// </summary>
public class ExecutionAccountVerifyModel
{
    /// <summary>
    /// Gets or sets the FirstName.
    /// </summary>
    public string FirstName { get; set; }

    /// <summary>
    /// Gets or sets the last name.
    /// </summary>
    public string LastName { get; set; }

    /// <summary>
    /// Gets or sets the Username.
    /// </summary>
    public string Username { get; set; }

    /// <summary>
    /// Gets or sets the Password.
    /// </summary>
    public string Password { get; set; }

    /// <summary>
    /// Gets or sets the Email.
    /// </summary>
    public string Email { get; set; }
}
