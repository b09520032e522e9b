#!/usr/bin/env bash
# Makes a self-signed test certificate with its private key and puts it into the current user's
# Mono certificate store, where DigiSigner's certificate list finds it.
set -euo pipefail
if ls ~/.config/.mono/certs/MY/*.cer >/dev/null 2>&1; then exit 0; fi
dir=$(mktemp -d)
trap 'rm -rf "$dir"' EXIT
openssl req -x509 -newkey rsa:2048 -sha256 -nodes -days 365 -keyout "$dir/key.pem" -out "$dir/cert.pem" \
    -subj "/C=IN/O=Test/postalCode=400001/CN=Test Signer" 2>/dev/null
openssl pkcs12 -export -legacy -in "$dir/cert.pem" -inkey "$dir/key.pem" -out "$dir/cert.pfx" -passout pass:test
certmgr -add -c -p test My "$dir/cert.pfx" >/dev/null
# Mono opens the store "MY" for new X509Store(StoreLocation.CurrentUser); certmgr writes "My".
mkdir -p ~/.config/.mono/certs/MY
cp ~/.config/.mono/certs/My/*.cer ~/.config/.mono/certs/MY/
