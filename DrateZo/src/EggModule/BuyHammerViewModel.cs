/*
 * View model for buying hammers: it holds the hammer count as text, a unit price from the egg
 * service and a total price, and each setter raises a change notification only when the value
 * really changes. The constructor and CloseWindow both call Reset, which sets the count back to
 * 100 and works out the price again. ReduceHammer, AddHammer and TextBoxInput parse the count,
 * with empty text read as zero, and set Price to count times UnitPrice. BuyHammer sends the parsed
 * count to the egg service.
 */
using System;
using LibCore.Service;
using ServiceApi.Egg;

namespace DrateZo.Pages.EggModule
{
    public class BuyHammerViewModel : Utils.CommonFenlemexViewModel
    {
        private string _hammerCount;
        private long _price;
        private long _unitprice;

        public string HammerCount
        {
            get { return _hammerCount; }
            set
            {
                if (string.Equals(_hammerCount, value, StringComparison.Ordinal)) return;
                _hammerCount = value;
                OnPropertyChanged("HammerCount");
            }
        }

        public long Price
        {
            get { return _price; }
            set
            {
                if (_price == value) return;
                _price = value;
                OnPropertyChanged("Price");
            }
        }

        public long UnitPrice
        {
            get { return _unitprice; }
            set
            {
                if (_unitprice == value) return;
                _unitprice = value;
                OnPropertyChanged("UnitPrice");
            }
        }

        public BuyHammerViewModel()
        {
            Reset();
        }

        private void Reset()
        {
            HammerCount = "100";
            
            // UnitPrice is set first so the branch below sees the value the service returned.
            UnitPrice = SC.Get<IEggService>().GetHammerPrice();

            // A positive unit price gives a total for the default count of 100, so 30 gives 3000;
            // otherwise the fixed 20000 is used.
            if (UnitPrice > 0)
                Price = UnitPrice * 100;
            else
                Price = 20000;
        }
        public void CloseWindow()
        {
            RequestClose();
            // Reset runs after the close request so the next opening starts from the defaults.
            Reset();
        }
        public void ReduceHammer()
        {
            var num = (long) 0;
            if (HammerCount != "")
            {
                num = long.Parse(HammerCount);
            }

            num = num - 50;
            // The count never goes below zero, so 30 minus 50 gives 0 and a Price of 0.
            if (num < 0)
            {
                num = 0;
            }
            HammerCount = num.ToString();
            Price = num * UnitPrice;
        }

        public void AddHammer()
        {
            var num = (long) 0;
            if (HammerCount != "")
            {
                num = long.Parse(HammerCount);
            }
            num = num + 50;
            HammerCount = num.ToString();
            Price = num * UnitPrice;
        }

        public void TextBoxInput()
        {
            // Empty text sets the total to zero and skips parsing.
            if (HammerCount == "")
            {
                Price = 0;
                return;
            }
            var num = long.Parse(HammerCount);
            Price = num*UnitPrice;

        }

        public void BuyHammer()
        {
            // With an empty count nothing is sent to the service.
            if (HammerCount != "")
            {
                var num = long.Parse(HammerCount);
                SC.Get<IEggService>().BuyHammerAsync(num);
            }
        }


    }
}
