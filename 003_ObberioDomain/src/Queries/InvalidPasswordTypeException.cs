namespace Obberio.Domain.Queries{using System;public class InvalidPasswordTypeException:Exception{public InvalidPasswordTypeException(){}
    public string Username { get; set; }
    public string ServerCode { get; set; }}}
