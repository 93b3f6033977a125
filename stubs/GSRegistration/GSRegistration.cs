// PLACEHOLDER skeleton (global namespace, as CxRegistrationForm names it): to be replaced by the stand-in.
using System;
public class GSRegistration {
    public static readonly DateTime MAX_EXPIRATION_DATE = DateTime.MaxValue;
    public GSRegistration(string registrationName) {}
    public int ValidateKey() { return 0; }
    public int ValidateKey(string key1, string key2) { return 0; }
    public string GetCurrentKeyValue(int index) { return null; }
    public string GetHardwareDependentKey() { return null; }
    public void GetKeyProperties(string key1, string key2, out byte majorVersion, out DateTime expirationDate, out byte[] data) { majorVersion = 0; expirationDate = DateTime.MaxValue; data = null; }
    public void Register(string key1, string key2) {}
  }
