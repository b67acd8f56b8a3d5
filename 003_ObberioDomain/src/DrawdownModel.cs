namespace Obberio.Domain{using System;public class DrawdownModel{public decimal?MaxDrawdown{get;set;}}}
