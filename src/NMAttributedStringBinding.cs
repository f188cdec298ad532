/*
 * MvvmCross target binding that sets a TextView's text from a bound string. The string passes
 * through the registered attributed string service, so its components appear styled.
 */
using Android.Widget;
using MvvmCross.Binding.Droid.Target;
using MvvmCross.Platform;
using System;

namespace QuasaDex.Resources.Droid
{
    public class NMAttributedStringBinding : MvxAndroidTargetBinding
    {
        public NMAttributedStringBinding(object target)
          : base(target)
        {
        }

        public override Type TargetType
        {
            get { return typeof(string); }
        }

        protected override void SetValueImpl(object target, object value)
        {            
            // A value that is not a string throws an InvalidCastException here.
            var targetString = (string)value;
            
            var textView = (TextView)target;
            // A null or empty value leaves the current text unchanged instead of clearing it.
            if(textView != null && !string.IsNullOrEmpty(targetString))
            {
                var attributedStringService = Mvx.Resolve<INMAttributedStringService>();
                textView.SetText(attributedStringService.GetSpannableString(targetString), TextView.BufferType.Spannable);
            }
        }
    }
}
