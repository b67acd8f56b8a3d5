namespace Obberio.Domain{using System;using Newtonsoft.Json.Serialization;public class AccountReturnHistoryModel{public DateTime Timestamp{get;set;}public decimal AccountReturn{get;set;}}}
