#!/usr/bin/env bash
# Builds everything: the native device stand-ins, then the solution.
set -e
cd "$(dirname "$0")"
[ -f stubs/native/Makefile ] && make -s -C stubs/native
dotnet build Epos.sln
