/*
 * Holds one set-meal dish entry as a mutable value type, so assigning or passing it copies every
 * property.
 */
using System;

// ReSharper disable once CheckNamespace
namespace EposControl
{
    //套餐数据
    public struct StSuiteDish
    {
        public string Name { get; set; }

        public string Name2 { get; set; }

        public int DishId { get; set; }

        public decimal Price { get; set; }

        public Decimal Vat { get; set; }

        public bool IsPizza { get; set; }

        public bool IsSelected { get; set; }

        public string DishCode { get; set; }
    }
}
