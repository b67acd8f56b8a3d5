namespace Obberio.Domain.Queries{using System;public class InvalidPasswordTypeException:Exception{public InvalidPasswordTypeException(){}}}
