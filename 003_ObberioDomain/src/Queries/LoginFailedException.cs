namespace Obberio.Domain.Queries{using System;public class LoginFailedException:Exception{public LoginFailedException(){}
    public LoginFailedException(string message) : base(message) { }
    public LoginFailedException(string message, Exception innerException) : base(message, innerException) { }
    public string Username { get; set; }
    public string Uri { get; set; }
    public string ServerCode { get; set; }}}
