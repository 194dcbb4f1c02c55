// Stand-in for Stylet's PropertyChangedBase (Stylet is not served by NuGet): only the members the project calls.
// Touches no WPF type: change notices are raised through Execute, inline when no dispatcher is set.
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Stylet {
    public abstract class PropertyChangedBase : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raises PropertyChanged for the named property on the UI thread.</summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) {
                Execute.OnUIThread(() => handler(this, new PropertyChangedEventArgs(propertyName)));
            }
        }

        public void NotifyOfPropertyChange(string propertyName) {
            OnPropertyChanged(propertyName);
        }

        /// <summary>NotifyOfPropertyChange(() => Property).</summary>
        protected void NotifyOfPropertyChange<TProperty>(Expression<Func<TProperty>> property) {
            Expression body = property.Body;
            if (body is UnaryExpression unary) {
                body = unary.Operand;
            }
            if (!(body is MemberExpression member)) {
                throw new ArgumentException("Expected a property access, e.g. () => Name", nameof(property));
            }
            OnPropertyChanged(member.Member.Name);
        }
    }
}
