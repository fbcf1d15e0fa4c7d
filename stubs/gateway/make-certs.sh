#!/usr/bin/env bash
# Makes the gateway stand-in's CA and its server certificate (for 127.0.0.1) in the folder given,
# as a PKCS#12 that Mono can read, unless they are there already; then makes that CA the one the
# current user's Mono trusts (cert-sync syncs the store to it). Each CA gets a name of its own:
# cert-sync keeps a CA of the same name that is already in the store and drops the new one.
set -e
cd "$1"
if [ ! -f server.p12 ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -keyout ca.key -out ca.pem \
    -subj "/CN=Test Gateway CA $(od -An -N4 -tx1 /dev/urandom | tr -d ' \n')/O=Test Gateway/C=CN" 2>/dev/null
  openssl req -newkey rsa:2048 -nodes -keyout server.key -out server.csr \
    -subj "/CN=127.0.0.1/O=Test Gateway/C=CN" 2>/dev/null
  printf 'subjectAltName=IP:127.0.0.1,DNS:127.0.0.1\n' > san.ext
  openssl x509 -req -in server.csr -CA ca.pem -CAkey ca.key -CAcreateserial -days 3650 \
    -extfile san.ext -out server.pem 2>/dev/null
  openssl pkcs12 -export -in server.pem -inkey server.key -out server.p12 -passout pass: \
    -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1
fi
cert-sync --user ca.pem >/dev/null
