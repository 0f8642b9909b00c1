/*
 * Wraps a setting value together with a flag telling whether it came from policy. Implicit
 * conversions let callers read and assign plain values directly, so the flag is only seen when the
 * wrapper itself is kept.
 */
using System;

namespace OfficeConnect
{
    public enum StoreFormat
    {
        Native,
        Pdf
    }

    public enum PromptBehavior
    {
        Always,
        Never,
        Ask
    }
}

namespace OfficeConnect.Settings
{
    public class ApplicationSetting<T>
    {
        public T Value { get; set; }

        public bool FromPolicy { get; set; }

        public ApplicationSetting()
        {

        }

        public ApplicationSetting(T value)
        {
            Value = value;
        }

        public static implicit operator T(ApplicationSetting<T> setting)
        {
            return setting.Value;
        }

        /// <summary>
        /// A wrapped plain value always has FromPolicy false, so setters given a raw value never
        /// mark it as policy.
        /// </summary>
        public static implicit operator ApplicationSetting<T>(T value)
        {
            return new ApplicationSetting<T>(value);
        }

        public override string ToString()
        {
            // A null Value yields an empty string through Convert.ToString.
            return Convert.ToString(this.Value);
        }
    }
}
