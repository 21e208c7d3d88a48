/*
 * Event data in which handlers report whether an API key is valid, through a flag that starts
 * false.
 */
using System;

namespace JalbeRia
{
    public class ApiKeyValidationRequestedEventArgs : EventArgs
    {
        public bool IsApiKeyValid { get; set; }

        public ApiKeyValidationRequestedEventArgs()
        {
            IsApiKeyValid = false;
        }
    }
}
