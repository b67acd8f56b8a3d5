/*
 * One chart point with open, close, high, mid and low prices and its DT time.
 */
using System;

namespace Obberio.Domain.DomainEntities
{
    public class Point
    {
        public decimal Open { get; set; }

        public decimal Close { get; set; }

        public decimal High { get; set; }

        public decimal Mid { get; set; }

        public decimal Low { get; set; }

        public DateTime DT { get; set; }
    }
}
