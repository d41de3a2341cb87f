/*
 * Adapts a caller-supplied delegate to WCF's X509CertificateValidator, so ClientFactory can plug
 * it into server certificate checks in Custom mode; the delegate accepts by returning and rejects
 * by throwing.
 */
using System;
using System.IdentityModel.Selectors;
using System.Security.Cryptography.X509Certificates;

namespace EvteTo.Binding.Wcf
{
    public class CustomX509CertificateValidator : X509CertificateValidator
    {
        private readonly Action<X509Certificate2> _validator;

        public CustomX509CertificateValidator(Action<X509Certificate2> validator)
        {
            if (validator == null)
            {
                throw new ArgumentNullException(nameof(validator));
            }

            _validator = validator;
        }

        public override void Validate(X509Certificate2 certificate)
        {
            _validator(certificate);
        }
    }
}
