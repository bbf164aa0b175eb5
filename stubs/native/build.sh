#!/bin/sh
# Builds the C stand-ins for the native libraries (each .c file says at its top what it stands in
# for) with the machine's own gcc (x86, x86-64, armhf, arm64 alike) into stubs/native/out/lib<name>.so.
# The <Assembly>.dll.config files in the numbered folders map the DLL names to these files.
set -e
cd "$(dirname "$0")"
mkdir -p out
for src in *.c; do
    name=${src%.c}
    case $name in lib*) so=$name.so ;; *) so=lib$name.so ;; esac
    gcc -shared -fPIC -O2 -pthread -o "out/$so" "$src" -ldl
done
