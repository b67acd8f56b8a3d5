namespace Obberio.Domain.Queries{using System;public class LoginFailedException:Exception{public LoginFailedException(){}}}
